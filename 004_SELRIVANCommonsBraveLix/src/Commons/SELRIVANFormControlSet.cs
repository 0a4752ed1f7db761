/*
 * Keeps, for one named list on a form, its binding source and the groups of buttons, progress bars
 * and controls that belong to it, so other form code can find them by role. Each group is an
 * untyped ArrayList created with the object and exposed through a get-only property, so callers
 * fill and clear the same list in place. ListName and ListBindingSource are the only settable
 * values, and the class holds no logic of its own.
 */
using System.Collections;
using System.Windows.Forms;

namespace SELRIVAN.Commons.BraveLix.Commons
{
    /// <summary>
    /// フォームの状態機械（一覧ごとのボタン・コントロールの登録先）
    /// </summary>
    /// <remarks>
    /// FormControlSets に一覧名をキーとして登録します。一覧名「Main」はメインの一覧です。
    /// </remarks>
    public class SELRIVANFormControlSet
    {
        #region フィールド
        /// <summary>
        /// Starts as an empty string rather than null, so reading ListName before it is set still
        /// gives a usable string key.
        /// </summary>
        private string _ListName = string.Empty;
        /// <summary>
        /// Stays null until a caller assigns it; nothing in this class creates a default binding
        /// source.
        /// </summary>
        private BindingSource _ListBindingSource;
        /// <summary>
        /// Each group is built once here and never reassigned, so a reference taken from its
        /// property stays the live list for the object's whole lifetime.
        /// </summary>
        private ArrayList _FindButtons = new ArrayList();
        private ArrayList _NewButtons = new ArrayList();
        private ArrayList _AddButtons = new ArrayList();
        private ArrayList _UpdateButtons = new ArrayList();
        private ArrayList _UpdateListButtons = new ArrayList();
        private ArrayList _DeleteButtons = new ArrayList();
        private ArrayList _DeleteListButtons = new ArrayList();
        private ArrayList _ViewButtons = new ArrayList();
        private ArrayList _EditButtons = new ArrayList();
        private ArrayList _CancelButtons = new ArrayList();
        private ArrayList _ExportButtons = new ArrayList();
        private ArrayList _AbortButtons = new ArrayList();
        private ArrayList _CopyGridButtons = new ArrayList();
        private ArrayList _PasteGridButtons = new ArrayList();
        private ArrayList _ProgressBars = new ArrayList();
        /// <summary>
        /// Because ArrayList is untyped, this can hold Control and non-Control objects such as
        /// layout groups side by side; code reading it has to check each entry's type itself.
        /// </summary>
        private ArrayList _ControlReadOnlyObjects = new ArrayList();
        /// <summary>
        /// Kept apart from ControlReadOnlyObjects, so it holds only the controls whose TabStop was
        /// actually cleared, not every read-only target.
        /// </summary>
        private ArrayList _LastTabstopDisabledControls = new ArrayList();
        #endregion

        #region プロパティ
        /// <summary>
        /// 一覧名を取得/設定します。
        /// </summary>
        public string ListName
        {
            get { return _ListName; }
            set { _ListName = value; }
        }

        /// <summary>
        /// 一覧のバインディングソースを取得/設定します。
        /// </summary>
        public BindingSource ListBindingSource
        {
            get { return _ListBindingSource; }
            set { _ListBindingSource = value; }
        }

        /// <summary>
        /// Get-only: callers can add or remove entries but cannot swap in another list, and none of
        /// these properties ever returns null.
        /// </summary>
        public ArrayList FindButtons { get { return _FindButtons; } }
        public ArrayList NewButtons { get { return _NewButtons; } }
        public ArrayList AddButtons { get { return _AddButtons; } }
        public ArrayList UpdateButtons { get { return _UpdateButtons; } }
        public ArrayList UpdateListButtons { get { return _UpdateListButtons; } }
        public ArrayList DeleteButtons { get { return _DeleteButtons; } }
        public ArrayList DeleteListButtons { get { return _DeleteListButtons; } }
        public ArrayList ViewButtons { get { return _ViewButtons; } }
        public ArrayList EditButtons { get { return _EditButtons; } }
        public ArrayList CancelButtons { get { return _CancelButtons; } }
        public ArrayList ExportButtons { get { return _ExportButtons; } }
        public ArrayList AbortButtons { get { return _AbortButtons; } }
        public ArrayList CopyGridButtons { get { return _CopyGridButtons; } }
        public ArrayList PasteGridButtons { get { return _PasteGridButtons; } }
        public ArrayList ProgressBars { get { return _ProgressBars; } }

        /// <summary>
        /// 読取専用を切り替えるコントロール（Control、LayoutControlGroup等）の一覧
        /// </summary>
        public ArrayList ControlReadOnlyObjects { get { return _ControlReadOnlyObjects; } }

        /// <summary>
        /// 読取専用にした時にTabStopを外したコントロールの一覧
        /// </summary>
        public ArrayList LastTabstopDisabledControls { get { return _LastTabstopDisabledControls; } }
        #endregion
    }
}
