using System;

namespace bririzoMediatorLib
{
    public class MediatorBase
    {
    }
}
