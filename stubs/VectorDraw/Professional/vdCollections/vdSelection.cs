// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Collections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdCollections
{
    public class vdSelection : IEnumerable
    {
        public vdSelection() { }
        public int Count { get; set; }
        public string Name { get; set; }
        public void SetUnRegisterDocument(vdDocument doc) { throw new NotImplementedException(); }
        public void AddRange(vdEntities ents, AddItemCheck check) { throw new NotImplementedException(); }
        public void AddItem(vdFigure f) { throw new NotImplementedException(); }
        public bool FindItem(vdFigure f) { throw new NotImplementedException(); }
        public void RemoveAllElements() { throw new NotImplementedException(); }
        public IEnumerator GetEnumerator() { throw new NotImplementedException(); }
        public enum AddItemCheck
        {
            Nochecking,
        }
    }
}
