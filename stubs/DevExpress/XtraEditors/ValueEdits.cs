// Stand-in for the DevExpress WinForms library, written for this project over System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class SpinEdit : ButtonEdit
    {
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

        // Reading Value makes the box take the number typed so far.
        public void EndUpdate() { ((NumericUpDown)Inner).Value.ToString(); }

        // Leaving the editor hands the number typed so far to EditValue before the binding reads it.
        protected override void OnValidating(CancelEventArgs e)
        {
            EndUpdate();
            base.OnValidating(e);
        }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemSpinEdit(); }
        protected override Control CreateInner() { return NumberBox(0); }
    }

    public class CalcEdit : PopupBaseEdit
    {
        public new RepositoryItemCalcEdit Properties { get { return (RepositoryItemCalcEdit)base.Properties; } }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemCalcEdit(); }
        protected override Control CreateInner() { return NumberBox(2); }
    }

    public class DateEdit : PopupBaseEdit
    {
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemDateEdit(); }
        protected override Control CreateInner() { return new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = true }; }
    }

    public class TimeEdit : ButtonEdit
    {
        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemTimeEdit(); }
        protected override Control CreateInner() { return new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true, ShowCheckBox = true }; }
    }

    // EditValue is a bool (or DBNull, shown unchecked); check edits of one RadioGroupIndex uncheck each other.
    public class CheckEdit : BaseEdit
    {
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }
        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return EditValue is bool value && value; }
            set { EditValue = value; }
        }

        public override string Text
        {
            get { return Inner?.Text ?? ""; }
            set { Properties.Caption = value; }
        }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemCheckEdit(); }
        protected override Control CreateInner() { return new CheckBox(); }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            Inner.Text = Properties.Caption;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            if (Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
            {
                foreach (CheckEdit other in Parent.Controls.OfType<CheckEdit>())
                {
                    if (other != this && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex) other.Checked = false;
                }
            }
        }
    }

    // EditValue is the thumb's position, a boxed int.
    public class TrackBarControl : BaseEdit
    {
        public new RepositoryItemTrackBar Properties { get { return (RepositoryItemTrackBar)base.Properties; } }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemTrackBar(); }
        protected override Control CreateInner() { return new TrackBar(); }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            TrackBar track = (TrackBar)Inner;
            track.Minimum = Properties.Minimum;
            track.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            track.Orientation = Properties.Orientation;
        }
    }

    // EditValue is an Image (or its bytes).
    public class PictureEdit : BaseEdit
    {
        public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemPictureEdit(); }
        protected override Control CreateInner() { return new PictureBox { SizeMode = PictureBoxSizeMode.Normal }; }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            // PictureAlignment is ignored here, so a clipped picture is always centered, while
            // DevExpress places it by PictureAlignment.
            PictureSizeMode mode = Properties.SizeMode;
            ((PictureBox)Inner).SizeMode = mode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage
                : mode == PictureSizeMode.Clip ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.Zoom;
        }
    }
}
