namespace sydetro.Win32 {
}
