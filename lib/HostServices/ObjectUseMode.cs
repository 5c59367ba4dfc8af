/*
 * How LoadData uses data; only Edit makes it take locks.
 */
using System;

namespace HostServices
{
    public enum ObjectUseMode
    {
        Normal,
        Show,
        Edit,
    }
}
