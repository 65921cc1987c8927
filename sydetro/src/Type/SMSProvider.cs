/*
 * Serializable SMS provider choice numbered from 1; zero matches none.
 */
using System;

namespace sydetro.Type
{
    [Serializable()]
    public enum SMSProvider
    {
        XONDANET = 1,
        NFORUM = 2
    }
}
