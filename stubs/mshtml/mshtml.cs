// Stand-in for the MSHTML interop assembly (Microsoft.mshtml): the COM interfaces of the
// browser's document that DataScraper uses, with only the members it calls. Under Mono the
// WebBrowser has no engine, so nothing here is implemented by a real document; tests hand in
// their own implementations.
using System.Collections;

namespace mshtml
{
    public interface IHTMLElement
    {
        string innerText { get; set; }
        string outerHTML { get; set; }
        IHTMLElement parentElement { get; }
        object children { get; }
        string tagName { get; }
        string className { get; set; }
        int sourceIndex { get; }
        void click();
    }

    public interface IHTMLElementCollection : IEnumerable
    {
        int length { get; set; }
        object item(object name, object index);
        object tags(object tagName);
    }

    public interface IHTMLDocument2
    {
        IHTMLElementCollection all { get; }
    }

    public interface IHTMLEventObj
    {
        IHTMLElement srcElement { get; }
    }

    public delegate void HTMLDocumentEvents2_onclickEventHandler(IHTMLEventObj pEvtObj);
    public delegate bool HTMLDocumentEvents2_onmouseoverEventHandler(IHTMLEventObj pEvtObj);

    public interface HTMLDocumentEvents2_Event
    {
        event HTMLDocumentEvents2_onclickEventHandler onclick;
        event HTMLDocumentEvents2_onmouseoverEventHandler onmouseover;
    }

    public interface HTMLDocument : IHTMLDocument2, HTMLDocumentEvents2_Event
    {
    }
}
