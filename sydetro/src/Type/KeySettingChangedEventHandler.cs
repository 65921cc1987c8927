namespace sydetro.Type
{
    // Event delegate used to notify the container
    //  when an item in a KeySettingSetEditorr is changed

    public delegate void KeySettingChangedEventHandler(object sender, KeySettingChangedEventArgs e);
}
