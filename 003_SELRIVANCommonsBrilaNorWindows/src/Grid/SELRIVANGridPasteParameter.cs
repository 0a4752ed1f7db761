/*
 * Option set for the paste methods. IsIncludeTitleLine reads the first line as headers,
 * SetNewNumber skips key columns, AvoidPrimaryKeyField shifts values past key columns, and
 * DBValueFromDisplay, true by default, maps lookup display text to keys.
 */
using DevExpress.XtraGrid.Views.Grid;

namespace SELRIVAN.Commons.BrilaNor.Windows.Grid {
  public class SELRIVANGridPasteParameter{
    private bool _PasteSelected = true;
    public bool PasteSelected{get{ return    _PasteSelected;} set { _PasteSelected = value;}}

    private bool _IsIncludeTitleLine;
    public bool IsIncludeTitleLine{get{ return    _IsIncludeTitleLine;} set { _IsIncludeTitleLine = value;}}

    private bool _DBValueFromDisplay = true;

    private bool _SetNewNumber;
    public bool SetNewNumber { get { return _SetNewNumber; } set { _SetNewNumber = value; } }

    private bool _AvoidPrimaryKeyField;
    public bool AvoidPrimaryKeyField { get { return _AvoidPrimaryKeyField; } set { _AvoidPrimaryKeyField = value; } }

    public bool DBValueFromDisplay { get { return _DBValueFromDisplay; } set { _DBValueFromDisplay = value; } }

  }
}
