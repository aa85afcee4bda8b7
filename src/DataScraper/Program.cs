namespace DataScraper.Properties
{
}
