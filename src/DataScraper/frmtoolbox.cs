/*
 * Previews the page element held in MainVariables.ActiveElement and lets the user pick what to
 * capture from it: inner text, outer HTML, a link, an image or URL, or a mining or next-page
 * action. On load the capture settings are cleared, and a worker STA thread marshals Element()
 * back onto the form's thread; Element() climbs to the outermost ancestor that shows the same text
 * and enables only the buttons that have something to capture. Each capture click fills
 * txtPreview, trims it with the typed marker (atachRegex), runs whichever URL, number or email
 * filter is switched on, records CaptureType and opens the column dialog. The context menu on
 * btnNext moves the selection to a parent or walks sibling elements. The canClose field works with
 * FormClosing so that buttons carrying DialogResult OK can be kept from closing the toolbox.
 * Results leave the form through static fields on MainVariables, frmMine and Licensing.AppState.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using mshtml;

namespace DataScraper
{
    public partial class frmtoolbox : Form
    {
        /// <summary>
        /// One-shot veto read by FormClosing. The btnNext click and a cancelled column dialog set
        /// it to false.
        /// </summary>
        private bool canClose = true;
        /// <summary>
        /// Sibling picked through nextElement_Click. It replaces ActiveElement at the next capture;
        /// null means ActiveElement is used as it stands.
        /// </summary>
        private IHTMLElement element = null;
        /// <summary>
        /// Kept only to hand to frmNext.
        /// </summary>
        private mainFrm mainfrm;
        /// <summary>
        /// The sibling set that counter walks. It is rebuilt on each nextElement_Click.
        /// </summary>
        private IHTMLElementCollection webElements = null;
        /// <summary>
        /// Index of the next sibling to show. It persists across menu clicks and is never reset
        /// when the parent changes.
        /// </summary>
        private int counter = 0;
        public frmtoolbox(mainFrm mainForm)
        {
            mainfrm = mainForm;
            InitializeComponent();
        }
        //***************************************************//
        //Send RunElementOnUiThread()-Form Load
        private void frmtoolbox_Load(object sender, EventArgs e)
        {
            MainVariables.CaptureType = "";
            MainVariables.ColumnName = "";
            MainVariables.RegEXString = "";
            MainVariables.CaptureURL = false;
            MainVariables.CaptureNumber = false;
            MainVariables.CaptureEmail = false;

            try
            {
                // Invoke blocks the worker until the form's thread is free. The form's thread is
                // busy running this handler, so Element() runs only after Load returns. If
                // starting the thread fails, the catch leaves the preview empty and the buttons
                // unset.
                System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(RunElementOnUiThread));
                thread.SetApartmentState(System.Threading.ApartmentState.STA);
                thread.Start();
            }
            catch
            { }
        }

        private void RunElementOnUiThread()
        {
            // Element() touches controls and ActiveElement, so it must run on the thread that owns
            // txtPreview and not on the worker.
            txtPreview.Invoke(new MethodInvoker(delegate() { Element(); }));
        }
        private void MainText_To_List()
        {
            // A dialog shown with ShowDialog is not disposed when it closes, so it is disposed by
            // hand after either answer.
            ColumnName column = new ColumnName();

            // Closing depends on the column dialog. On cancel, canClose stays false so the FormClosing
            // handler keeps the toolbox open even though the button's DialogResult asks it to
            // close.
            if (column.ShowDialog(this) == DialogResult.OK)
            {
                    canClose = true;
                    this.Close();
            }
            else
            {
                canClose = false;
            }
            column.Dispose();
        }
        private void Actiaveelement_capturetype()
        {
            // Without a picked sibling, ActiveElement stays as Element() or the parent move left
            // it.
            if (element != null)
            { MainVariables.ActiveElement = element; }

        }
        private void btnCapture_InnerText_Click(object sender, EventArgs e)
        {
            // The order matters: the marker trim runs on the raw capture, and the filters run on
            // the trimmed text. The menu handlers in this form leave at most one of the URL,
            // number and email flags on, and load clears all three.
            Actiaveelement_capturetype();
            txtPreview.Text = MainVariables.ActiveElement.innerText;
            atachRegex();
            url();
            number();
            email();
            MainVariables.CaptureType = Strings.StringTable.GetString88();
            MainText_To_List();
        }

        private void btnCapture_OuterHtml_Click(object sender, EventArgs e)
        {
            Actiaveelement_capturetype();
            // Same steps as the inner-text capture, but on the element's full markup.
            txtPreview.Text = MainVariables.ActiveElement .outerHTML;
            atachRegex();
            url();
            number();
            email();
            MainVariables.CaptureType = Strings.StringTable.GetString89();
            MainText_To_List();
        }

        private void btnCapture_Link_Click(object sender, EventArgs e)
        {
            Actiaveelement_capturetype();
            try
            {
                // The pattern amounts to <a[^>]+href="?(.*?)" and takes the first anchor's href up
                // to the next quote. For example, <a class="x" href="/p?id=3"> gives /p?id=3. When
                // there is no anchor, Groups[1].Value is empty. On an exception, lblStatus shows
                // the message and the later steps still run.
                txtPreview.Text = Regex.Match(MainVariables.ActiveElement.outerHTML, @"<a[^>]+href=\" +
                            "\"" + "?(.*?)\"", RegexOptions.IgnoreCase).Groups[1].Value;
            }
            catch (Exception ex)
            {
                lblStatus.Text = ex.Message;
            }
            atachRegex();
            url();
            number();
            email();
            MainVariables.CaptureType = Strings.StringTable.GetString91();
            MainText_To_List();
        }

        private void btnCapture_Image_Click(object sender, EventArgs e)
        {
            try
            {
                Actiaveelement_capturetype();
                txtPreview.Text = Regex.Match(MainVariables.ActiveElement.outerHTML, @"<img[^>]+src=\" +
                            "\"" + "?(.*?)\"", RegexOptions.IgnoreCase).Groups[1].Value;

                if (txtPreview.Text == "")
                {
                    if (txtPreview.Text == "")
                    {
                        MatchCollection ms = Regex.Matches(MainVariables.ActiveElement.outerHTML, @"(http|ftp|https|)://([\w+?\.\w+])+([a-zA-Z0-9\~\!\@\#\$\%\^\&amp;\*\(\)_\-\=\+\\\/\?\.\:\;\'\,]*)?");
                        foreach (Match m in ms)
                        {
                            txtPreview.Text += m.Value;
                            break;
                        }

                    }
                }
            }
            catch (Exception ex) { lblStatus.Text = ex.Message; }
            atachRegex();
            url();
            number();
            email();
            MainVariables.CaptureType = Strings.StringTable.GetString94();
            MainText_To_List();
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            // Sets both mining flags before frmNext opens. The toolbox then closes whatever
            // frmNext returns.
            frmMine.next = true;
            MainVariables.NextPageMine  = true;
            MainVariables.CaptureType = Strings.StringTable.GetString96();
            // The number of pages to mine is asked here; RobotScrapping stores it with the column.
            new frmNext(mainfrm).ShowDialog(this);
            this.Close();
        }

        private void frmtoolbox_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A false canClose blocks one close and then resets itself, so only the next close attempt
            // is blocked.
            if (!canClose)
            {
                e.Cancel = true;
                canClose = true;
            }
        }
        //******************************//
        //actual button clicks
        private void btnnext_MouseClick(object sender, MouseEventArgs e)
        {
            // The menu opens at the click point inside btnNext. Because btnNext also has
            // DialogResult OK, canClose is cleared to stop that click from closing the toolbox.
            canClose = false;
            menustrip.Show(this.btnNext, e.X, e.Y);
        }
        private void btxNext_Click(object sender, EventArgs e)
        {
            // The climb starts from ActiveElement, so a sibling picked earlier is no longer the one
            // to capture.
            element = null;
            // At the top of the tree ActiveElement is kept, and Element() simply checks it again.
            if (MainVariables.ActiveElement.parentElement != null)
            {
                MainVariables.ActiveElement = MainVariables.ActiveElement.parentElement;
            }

            // Element() may climb further while the parent's text is the same. It also resets the
            // preview to inner text, which the branches below overwrite for the current
            // CaptureType.
            Element();
            if (MainVariables.CaptureType == "" || MainVariables.CaptureType == Strings.StringTable.GetString88())
            {
                txtPreview.Text = MainVariables.ActiveElement.innerText;
            }
            else if (MainVariables.CaptureType == Strings.StringTable.GetString89())
            {
                txtPreview.Text = MainVariables.ActiveElement.outerHTML;
            }
            else if (MainVariables.CaptureType == Strings.StringTable.GetString91())
            {
                txtPreview.Text = Regex.Match(MainVariables.ActiveElement.outerHTML, @"<a[^>]+href=\" +
                            "\"" + "?(.*?)\"", RegexOptions.IgnoreCase).Groups[1].Value;
            }
            else if (MainVariables.CaptureType == Strings.StringTable.GetString94())
            {
                // The image branch takes its pattern from the string table instead of the inline
                // one. It then falls back to the first URL, as the image capture does.
                txtPreview.Text = Regex.Match(MainVariables.ActiveElement.outerHTML, Strings.StringTable.GetString97(), RegexOptions.IgnoreCase).Groups[1].Value;

                if (txtPreview.Text == "")
                {
                    if (txtPreview.Text == "")
                    {
                        MatchCollection ms = Regex.Matches(MainVariables.ActiveElement.outerHTML, @"(http|ftp|https|)://([\w+?\.\w+])+([a-zA-Z0-9\~\!\@\#\$\%\^\&amp;\*\(\)_\-\=\+\\\/\?\.\:\;\'\,]*)?");
                        foreach (Match m in ms)
                        {
                            txtPreview.Text += m.Value;
                            break;
                        }

                    }
                }
            }
        }
        private void nextElement_Click(object sender, EventArgs e)
        {
            // Without a parent there are no siblings to walk, so the click does nothing.
            if (MainVariables.ActiveElement.parentElement == null)
            {
                return;
            }

            webElements = (IHTMLElementCollection)MainVariables.ActiveElement.parentElement.children;
            // If ActiveElement is an only child, the walk moves to the children of the
            // grandparent.
            if (webElements.length <= 1)
            {
                webElements = (IHTMLElementCollection)MainVariables.ActiveElement.parentElement.parentElement.children;
            }

            // The counter walks the siblings one per click and goes back to 0 after the last one.
            if (counter >= webElements.length)
            {
                counter = 0;
                // With three siblings, clicks show items 0, 1 and 2; on the fourth click counter
                // is 3, so it goes back to 0, shows item 0 and becomes 1. ActiveElement itself
                // does not change.
                element = (IHTMLElement)webElements.item(counter, Type.Missing);
                if (element != null)
                { txtPreview.Text = element.innerText; }
                counter++;
            }
            else
            {
                element = (IHTMLElement)webElements.item(counter, Type.Missing);
                if (element != null)
                { txtPreview.Text = element.innerText; }
                counter++;
            }
        }
        private void btnRegEX_Click(object sender, EventArgs e)
        {
            // tableLayoutPanel1 was added to Controls before panelregex, so it sits in front of
            // it. BringToFront is needed to make the panel visible.
            panelregex.Visible = true;
            panelregex.BringToFront();
        }

        private  void btnreset_Click(object sender, EventArgs e)
        {
            // Applies the marker in txtRegEX to the current preview. An empty box changes nothing.
            atachRegex();
        }
        /// <summary>
        /// Cuts the preview at a plain-text marker; no regular expression is involved. For marker
        /// Price: and text Total Price: 20, the index is 6: without the flag the text becomes
        /// Price: 20 and then " 20"; with the flag first it becomes Total. A marker that is not
        /// found gives -1 and no cut.
        /// </summary>
        private void atachRegex()
        {
            if (txtRegEX.Text.Length != 0)
            {

                // Kept in MainVariables, so the marker outlives the form until the next load
                // clears it.
                MainVariables.RegEXString = txtRegEX.Text;

                string line = txtPreview.Text;

                //Is RegEx starts with METACHAR flag
                int dollar = MainVariables.RegEXString.IndexOf(Strings.StringTable.GetString98());

                // The marker is searched with every "$" removed, so "$end" and "end" find the same
                // place. A match at index 0 leaves the text uncut, because only markerIndex > 0 trims.
                int markerIndex = line.IndexOf(MainVariables.RegEXString.Replace(Strings.StringTable.GetString98(), ""));

                // Only a flag at position 0 keeps the text before the marker. A flag anywhere else
                // takes the branch that keeps the text after it.
                if (dollar == 0)
                {
                    if (markerIndex > 0) line = line.Substring(0, markerIndex);
                    line = line.Replace(MainVariables.RegEXString.Replace(Strings.StringTable.GetString98(), ""), "");
                }
                else
                {
                    if (markerIndex > 0) line = line.Remove(0, markerIndex);
                    line = line.Replace(MainVariables.RegEXString.Replace(Strings.StringTable.GetString98(), ""), "");
                }
                txtPreview.Text = line;
                panelregex.Visible = false;
            }
        }
        private void btnreplace_Click(object sender, EventArgs e)
        {
            // Hides the panel without touching the preview. MainVariables.RegEXString keeps the
            // last marker that was applied.
            txtRegEX.Text = "";
            panelregex.Visible = false;
        }
        private void btnMineText_Click(object sender, EventArgs e)
        {
            MainVariables.CaptureType = Strings.StringTable.GetString95();
            // Closes without the column dialog. The flag and CaptureType are all that is handed
            // on.
            frmMine.mine = true;

            this.Close();
        }
        private void btnDeepHtml_Click(object sender, EventArgs e)
        {
            MainVariables.CaptureType = Strings.StringTable.GetString99();
            // Same hand-off as mining text, through a flag on Licensing.AppState.
            Licensing.AppState.DeepHtmlEditor = true;

            this.Close();
        }
        private void urlbtn_Click(object sender, EventArgs e)
        {
            // Turns on the URL filter only and applies it right away. The flag stays on, so later
            // captures are filtered too.
            MainVariables.CaptureURL = true;
            MainVariables.CaptureNumber = false;
            MainVariables.CaptureEmail = false;
            url();
        }
        private void url()
        {
            if (MainVariables.CaptureURL)
            {
                // Each match goes on its own line. With no match the preview ends up empty.
                MatchCollection ms = Regex.Matches(txtPreview.Text, @"(http|ftp|https|)://([\w+?\.\w+])+([a-zA-Z0-9\~\!\@\#\$\%\^\&amp;\*\(\)_\-\=\+\\\/\?\.\:\;\'\,]*)?");
                txtPreview.Text = "";
                foreach (Match m in ms)
                {
                    txtPreview.Text += m.Value + Environment.NewLine;
                }
            }
        }
        private void number()
        {
            if (MainVariables.CaptureNumber)
            {
                // A match needs at least three characters: a leading digit plus \d{1,} and a final
                // [0-9]. So "7" or "42" alone yield nothing.
                MatchCollection ms = Regex.Matches(txtPreview.Text, @"\d[e\d-. \+]*\d{1,}[0-9]");
                txtPreview.Text = "";
                foreach (Match m in ms)
                {
                    txtPreview.Text += m.Value + Environment.NewLine;
                }
            }
        }

        private void numberbtn_Click(object sender, EventArgs e)
        {
            MainVariables.CaptureNumber = true;
            MainVariables.CaptureURL = false;
            MainVariables.CaptureEmail = false;
            number();
        }

        private void emailbtn_Click(object sender, EventArgs e)
        {
            MainVariables.CaptureEmail = true;
            MainVariables.CaptureNumber = false;
            MainVariables.CaptureURL = false;
            email();
        }
        private void email()
        {
            if (MainVariables.CaptureEmail)
            {
                MatchCollection ms = Regex.Matches(txtPreview.Text, @"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
                txtPreview.Text = "";
                foreach (Match m in ms)
                {
                    txtPreview.Text += m.Value + Environment.NewLine;
                }
            }
        }
        //*************************

        //********************************//
        //Methods
        //get the active element of the browser
        private void Element()
        {
            // Starts from the element's own text. If a span inside an anchor with the same text
            // was clicked, the loop climbs to the anchor, so the link check below finds its href.
            txtPreview.Text = MainVariables.ActiveElement.innerText;
            if (MainVariables.ActiveElement.parentElement != null)

            {
                try
                {
                    if (MainVariables.ActiveElement.parentElement.innerText != null)
                    {
                        // Stops below BODY, or at an element that has no parent.
                        while (txtPreview.Text.Trim() == MainVariables.ActiveElement.parentElement.innerText.Trim() && MainVariables.ActiveElement.parentElement.tagName.ToUpper() != "BODY")
                        {

                            MainVariables.ActiveElement = MainVariables.ActiveElement.parentElement;
                            if (MainVariables.ActiveElement.parentElement == null)
                            {
                                break;
                            }
                        }
                    }
                    else
                        while (MainVariables.ActiveElement.parentElement.innerText == null && MainVariables.ActiveElement.parentElement.tagName.ToUpper() != "BODY")
                        {
                            MainVariables.ActiveElement = MainVariables.ActiveElement.parentElement;
                            if (MainVariables.ActiveElement.parentElement == null)
                            {
                                break;
                            }
                        }
                }
                catch (Exception ex)
                { lblStatus.Text = ex.Message; }
            }
            //
            //capture-innertext
            if (MainVariables.ActiveElement.innerText == null || MainVariables.ActiveElement.innerText == "")
            {
                // Button states are set after the climb, even if it threw, so they match the
                // element finally kept.
                btnCaptureInnerText.Enabled = false;
            }
            else
            {
                btnCaptureInnerText.Enabled = true;
            }
            //capture-link
            MainVariables.MatchString = Regex.Match(MainVariables.ActiveElement.outerHTML, @"<a[^>]+href=\" + "\"" + "?(.*?)\"", RegexOptions.IgnoreCase).Groups[1].Value;
            // The link button is enabled only when an anchor href was found.
            if (MainVariables.MatchString == null || MainVariables.MatchString == "")
            {
                btnCapture_Link.Enabled = false;
            }
            else
            {
                btnCapture_Link.Enabled = true;
            }
            //capture-img
            MainVariables.MatchString = Regex.Match(MainVariables.ActiveElement.outerHTML, @"<img[^>]+src=\" + "\"" + "?(.*?)\"", RegexOptions.IgnoreCase).Groups[1].Value;
            // With no img src, any URL in the markup is enough. The image, next-page and mine-text
            // buttons rise and fall together.
            if (MainVariables.MatchString == null || MainVariables.MatchString == "")
            {
                MatchCollection ms = Regex.Matches(MainVariables.ActiveElement.outerHTML, @"(http|ftp|https|)://([\w+?\.\w+])+([a-zA-Z0-9\~\!\@\#\$\%\^\&amp;\*\(\)_\-\=\+\\\/\?\.\:\;\'\,]*)?");
                foreach (Match m in ms)
                {
                    MainVariables.MatchString += m.Value;
                    break;
                }

                if (MainVariables.MatchString == null || MainVariables.MatchString == "")
                {
                    btncapture_Image.Enabled = false;
                    btnNextPage.Enabled = false;
                    btnMineText.Enabled = false;
                }
                else
                {
                    btncapture_Image.Enabled = true;
                    btnNextPage.Enabled = true;
                    btnMineText.Enabled = true;
                }
            }
            else
            {
                btncapture_Image.Enabled = true;
                btnNextPage.Enabled = true;
                btnMineText.Enabled = true;
            }

            if (MainVariables.FollowFlag)
            {
                // FollowFlag overrides the checks above and keeps mine text off.
                btnMineText.Enabled = false;
            }
        }   
    }
}
