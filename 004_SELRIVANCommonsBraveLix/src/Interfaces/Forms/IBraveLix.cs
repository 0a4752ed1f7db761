/*
 * Component contract for a form that can be shown, shown modally for a DialogResult, or activated.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SELRIVAN.Commons.BraveLix.Interfaces.Forms
{
    public interface IBraveLix : IComponent, IDisposable
    {
        void Show();
        DialogResult ShowDialog();
        void Activate();
    }
}
