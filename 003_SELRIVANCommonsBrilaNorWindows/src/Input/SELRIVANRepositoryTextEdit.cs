/*
 * Pairs a text editor control with its own repository item type and adds the pair to the
 * DevExpress editor registry. Editors created from the repository item then resolve to this editor
 * class, drawn with the stock text-edit view info and painter. Register is called from the
 * repository item's static constructor and from every editor constructor. The name the registry
 * uses must equal the string returned by both EditorTypeName overrides.
 */
namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    using DevExpress.Utils.Design;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Drawing;
    using DevExpress.XtraEditors.Registrator;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.ViewInfo;
    using System.ComponentModel;
    using System.Drawing;

    [DefaultBindingPropertyEx("Text"), ToolboxBitmap(typeof(DevExpress.XtraEditors.BaseEdit), "Bitmaps256.TextEdit.bmp"), ToolboxItem(true), Description("Provides the text editing feature.")]
    public class SELRIVANRepositoryTextEdit : SELRIVANTextEdit
    {
        public SELRIVANRepositoryTextEdit()
        {
            // Registers the editor and repository-item pair whenever an editor is constructed, in
            // addition to the static constructor of the repository item.
            RepositoryItemSELRIVANTextEdit.Register();
        }

        /// <summary>
        /// Must equal RepositoryItemSELRIVANTextEdit.EditorName for the registry lookup to pair
        /// editor and repository item.
        /// </summary>
        public override string EditorTypeName
        {
            get
            {
                return "SELRIVANRepositoryTextEdit";
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemSELRIVANTextEdit Properties
        {
            get
            {
                // The as cast yields null when the base repository item is of some other type.
                return base.Properties as RepositoryItemSELRIVANTextEdit;
            }
        }
    }

    [UserRepositoryItem("Register")]
    public class RepositoryItemSELRIVANTextEdit : RepositoryItemTextEdit
    {
        /// <summary>
        /// Registry key. Both EditorTypeName overrides return the same literal rather than this
        /// constant, so all three must be changed together.
        /// </summary>
        internal const string EditorName = "SELRIVANRepositoryTextEdit";

        static RepositoryItemSELRIVANTextEdit()
        {
            Register();
        }

        public RepositoryItemSELRIVANTextEdit()
        {
        }

        public static void Register()
        {
            // Maps the name to this editor class, the repository item type, the stock
            // TextEditViewInfo and a new TextEditPainter instance.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(SELRIVANRepositoryTextEdit), typeof(RepositoryItemSELRIVANTextEdit), typeof(TextEditViewInfo), new TextEditPainter(), true, null));
        }

        public override string EditorTypeName
        {
            get
            {
                return "SELRIVANRepositoryTextEdit";
            }
        }
    }
}
