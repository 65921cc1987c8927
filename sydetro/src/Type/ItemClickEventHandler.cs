namespace sydetro.Type
{
    // Event delegate used to notify the container 
    //  when an item in a GridView is clicked

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
}
