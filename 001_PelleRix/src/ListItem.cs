namespace PelleRix
{
    /// <summary>
    /// One row of the simple pick lists (ItemListPage, ListViewPage): an id, a name and an extra
    /// column.
    /// </summary>
    public class ListItem
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Extra { get; set; }
    }
}
