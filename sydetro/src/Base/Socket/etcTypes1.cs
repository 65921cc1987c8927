namespace sydetro.Base.Socket
{
}
