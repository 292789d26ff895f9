/*
 * Declares an empty form with no controls or behaviour of its own.
 */
using System.Windows.Forms;

public sealed class BlankForm : Form {
}
