/*
 * Holds a drawing document, a sheet operation outcome and free-text detail, and turns the outcome
 * into a message for the user.
 */
using VectorDraw.Professional.vdObjects;

namespace miraRix
{
  public class SheetOperationRes
  {
    public vdDocument Document { get; set; }

    public SheetOpRes SheetOpRes { get; set; }

    /// <summary>
    /// Free info
    /// </summary>
    public string Info { get; set; }

    public string GetSheetOpResMsg()
    {
      string msg = "";
      // Outcomes without a case here yield an empty string, and the locked case appends Info in
      // parentheses.
      switch (SheetOpRes)
      {
        case miraRix.SheetOpRes.sorSheetLocked:
          msg = ILStandardLIB.ilStandardLIB.RsrcMngr.GetStrRsrc("MsrmntSheetIsLocked") + " (" + Info + ")";
          break;
        case miraRix.SheetOpRes.sorSheetNotFound:
          msg = ILStandardLIB.ilStandardLIB.RsrcMngr.GetStrRsrc("SheetNotFound");
          break;
        case miraRix.SheetOpRes.sorUnknownProblem:
          msg = "Sheet not found (SNH))";
          break;
      }
      return msg;
    }
  }
}
