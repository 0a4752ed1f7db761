/*
 * Holds the copy mode that GetSelectedValues reads to choose between all rows, selected rows, or
 * selected cells.
 */
namespace SELRIVAN.Commons.BrilaNor.Windows.Grid {
  public class SELRIVANGridCopyParameter {
    public enum CopyTypeEnum {
      Normal = -1,
      CurrentSelection = 0x01,
      CurrentSelectedRow = 0x02,
      AllRow = 0x03

    }
    private CopyTypeEnum _CopyType;
    public CopyTypeEnum CopyType { get { return _CopyType; } set { _CopyType = value; } }

  }
}
