/*
 * Copies the four chairman attributes, Business, Resources, Patience and Interference, between the
 * game object and its view model in either direction. The direction is chosen by which argument is
 * the extension receiver.
 */
using Norvatec.Framework;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.StaffMembers.Attributes;

internal static class ChairmanAttributeExtensions
{
    public static void CopyChairmanAttributes(this ChairmanAttributesViewModel viewModel, ChairmanAttributes attributes)
    {
        // A null on either side makes the call do nothing rather than throw, so nothing is copied.
        if (viewModel == null || attributes == null)
        {
            return;
        }

        viewModel.Business = attributes.Business;
        viewModel.Resources = attributes.Resources;
        viewModel.Patience = attributes.Patience;
        viewModel.Interference = attributes.Interference;
    }

    public static void CopyChairmanAttributes(this ChairmanAttributes attributes, ChairmanAttributesViewModel viewModel)
    {
        if (attributes == null || viewModel == null)
        {
            return;
        }

        attributes.Business = viewModel.Business;
        attributes.Interference = viewModel.Interference;
        attributes.Patience = viewModel.Patience;
        attributes.Resources = viewModel.Resources;
    }
}
