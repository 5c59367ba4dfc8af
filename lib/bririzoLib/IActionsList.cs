/*
 * The list an IAction belongs to; it declares no members.
 */
using System;

namespace bririzoLib
{
    public interface IActionsList
    {
    }
}
