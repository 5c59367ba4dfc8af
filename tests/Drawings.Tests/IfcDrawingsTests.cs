/*
 * Tests the listing and version numbering of IFC models, and a lettered and numbered grid. A model
 * and its revision are added, refreshed into the table and read back with title, version and
 * parent id. A grid is then built over a 30 by 20 region, and its lines and labels are read from
 * the document and its saved XML.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using miraRix;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using Xunit;

namespace Drawings.Tests
{
    public class IfcDrawingsTests
    {
        [Fact]
        public void ModelsAndRevisionsAreListedAndAGridIsLetteredAndNumbered()
        {
            var proj = new TestStore().Open();
            var ifc = new IfcDrawings(proj);
            // The first model has no parent and takes version 0. The revision names the model as
            // its parent and takes 1, so the next one would be 2.
            Guid tower = proj.ProjectDrawingsManagement.AddIfcModel("Tower.ifc", Guid.Empty, ifc.NextVersionId(Guid.Empty));
            Guid revision = proj.ProjectDrawingsManagement.AddIfcModel("Tower_r1.ifc", tower, ifc.NextVersionId(tower));
            ifc.Refresh();
            Assert.Equal(new[] { "Tower 0 " + Guid.Empty, "Tower_r1 1 " + tower },
                ifc.DrawingsTbl.Select(d => d.DrngTitle + " " + d.DrngVersionId + " " + d.DrngParentId));
            Assert.Equal(2, ifc.NextVersionId(tower));

            var doc = new vdDocument();
            // Step 5 across 0..30 gives inner lines at x 5..25, and step 4 across 0..20 gives
            // lines at y 4..16. The region edges get no line of their own.
            new GridSpec { m_XStep = 5, m_YStep = 4, m_Doc = doc, m_Region = new Box(new gPoint(0, 0, 0), new gPoint(30, 20, 0)) }.BuildTheGrid(proj);
            Assert.Equal(new[] { "5,0", "10,0", "15,0", "20,0", "25,0", "0,4", "0,8", "0,12", "0,16" },
                doc.Model.Entities.OfType<vdLine>().Select(l => l.StartPoint.x + "," + l.StartPoint.y));
            var stored = new MemoryStream();
            doc.SaveToStream(stored);
            stored.Position = 0;
            // The labels come from each Insert element's A child, attribute v. X lines are
            // lettered A to E in order, and Y lines are numbered from 4 down to 1.
            Assert.Equal(new[] { "A", "B", "C", "D", "E", "4", "3", "2", "1" },
                XElement.Load(stored).Descendants("Insert").Select(i => (string)i.Element("A").Attribute("v")));
        }
    }
}
