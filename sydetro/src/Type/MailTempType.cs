/*
 * Serializable mail template kinds 1, 2, 4 and 5; zero matches none.
 */
using System;

namespace sydetro.Type
{
    [Serializable()]
    public enum MailTempType
    {
        Notice = 1,
        Join = 2,
        PassLoss = 4,
        QnA = 5
    }
}
