/*
 * Drives the reference plug-in's settings dialog through ConfigurePlugIn. The tests press its
 * buttons from an Application.Idle handler once the dialog shows, then compare the returned XML
 * text exactly.
 */
using System;
using System.Windows.Forms;
using Jalrofen.SandcastleExtensions.PlugIns;
using Xunit;

public class ResolveReferenceConfigDlgTests
{
    private const string TwoTargets = "<configuration><targets>" +
        "<target files=\"*.xml\" base=\"/a\" type=\"Index\" recurse=\"true\" active=\"true\" />" +
        "<target files=\"b.xml\" base=\"/b\" type=\"Index\" recurse=\"false\" active=\"true\" />" +
        "</targets></configuration>";

    // Opens the settings as the host does, and presses the dialog's buttons once it is shown.
    private static string Configure(string configuration, Action<Form> user)
    {
        // The handler variable is assigned null first so the anonymous method can refer to itself
        // when it unsubscribes.
        EventHandler idle = null;
        idle = delegate
        {
            // Idle fires repeatedly while the modal loop runs. The handler waits until the dialog
            // is visible, assumes it is the first open form and unsubscribes before acting, so the
            // user actions run only once.
            if (Application.OpenForms.Count > 0 && Application.OpenForms[0].Visible)
            {
                Application.Idle -= idle;
                user(Application.OpenForms[0]);
            }
        };
        Application.Idle += idle;
        // ConfigurePlugIn blocks in the dialog's modal loop until OK or Cancel closes it.
        return new ResolveReferencePlugIn().ConfigurePlugIn(configuration);
    }

    /// <summary>
    /// Controls.Find searches child controls recursively by Name. Indexing [0] throws if no control
    /// has that name.
    /// </summary>
    private static void Press(Form dialog, string button)
    {
        ((Button)dialog.Controls.Find(button, true)[0]).PerformClick();
    }

    [Fact]
    public void RemoveSelectedAndRemoveAllThenOkSaveWhatIsLeft()
    {
        string result = Configure(TwoTargets, dialog =>
        {
            DataGridView grid = (DataGridView)dialog.Controls.Find("targetsGridView", true)[0];
            // Setting the current cell to the second row selects the b.xml target, so Remove
            // selected drops only that one.
            grid.CurrentCell = grid.Rows[1].Cells[1];
            Press(dialog, "removeItemButton");
            Press(dialog, "okButton");
        });
        // The comparison is exact, so attribute order and self-closing form in the saved text
        // matter.
        Assert.Equal("<configuration><targets>" +
            "<target files=\"*.xml\" base=\"/a\" type=\"Index\" recurse=\"true\" active=\"true\" />" +
            "</targets></configuration>", result);

        Assert.Equal("<configuration><targets /></configuration>", Configure(TwoTargets, dialog =>
        {
            Press(dialog, "deleteAllButton");
            Press(dialog, "okButton");
        }));

        // With no row selected, Remove selected removes nothing.
        Assert.Equal(TwoTargets, Configure(TwoTargets, dialog =>
        {
            ((DataGridView)dialog.Controls.Find("targetsGridView", true)[0]).ClearSelection();
            Press(dialog, "removeItemButton");
            Press(dialog, "okButton");
        }));
    }

    [Fact]
    public void CancelGivesBackTheTextPassedIn()
    {
        string result = Configure(TwoTargets, dialog =>
        {
            Press(dialog, "deleteAllButton");
            Press(dialog, "cancelButton");
        });
        // Cancel discards the Remove all and returns the input text unchanged.
        Assert.Equal(TwoTargets, result);
    }
}
