/*
 * A grid control that adds nothing to C1FlexGrid.
 */
namespace ZENLEREX.Win.UserControl.GridQuery
{
    public class GridQuery : C1.Win.C1FlexGrid.C1FlexGrid
    {
    }
}
