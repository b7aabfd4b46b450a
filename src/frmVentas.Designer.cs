// PLACEHOLDER (build issue): the sale issue replaces this with the screen's designer code.
namespace Lanrevan
{
    partial class frmVentas
    {
        private void InitializeComponent()
        {
        }
    }
}
