// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using VectorDraw.Professional.vdObjects;

namespace VectorDraw.Professional.Control
{
    public delegate void InitializeDocumentEventHandler(vdDocument doc);
}
