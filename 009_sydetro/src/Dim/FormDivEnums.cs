namespace sydetro.Dim {
}
