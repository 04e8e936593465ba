/*
 * Adds a view to a RelativeLayout using AbsoluteLayout-style bounds. Each flagged component is a
 * fraction of the parent's size, and the others are constants.
 */
namespace DrabeTro.CustomViews
{
  using Xamarin.Forms;

  static class RelativeLayoutExtensions
  {
    public static void AddRelativeToParent<T>(this RelativeLayout.IRelativeList<T> list, T value, double? relativeX = 0, double? relativeY = 0, double? relativeWidth = 1, double? relativeHeight = 1, AbsoluteLayoutFlags options = AbsoluteLayoutFlags.All) where T : View
    {
      // By default (0, 0, 1, 1, All) the view fills the parent, e.g. width = parent.Width * 1.
      // With None, width 1 means a constant 1. A null value passes a null constraint.
      var absX = relativeX.HasValue ? (options.HasFlag(AbsoluteLayoutFlags.XProportional) ? Constraint.RelativeToParent(parent => parent.Width * relativeX.Value) : Constraint.Constant(relativeX.Value)) : null;
      var absY = relativeY.HasValue ? (options.HasFlag(AbsoluteLayoutFlags.YProportional) ? Constraint.RelativeToParent(parent => parent.Height * relativeY.Value) : Constraint.Constant(relativeY.Value)) : null;
      var absWidth = relativeWidth.HasValue ? (options.HasFlag(AbsoluteLayoutFlags.WidthProportional) ? Constraint.RelativeToParent(parent => parent.Width * relativeWidth.Value) : Constraint.Constant(relativeWidth.Value)) : null;
      var absHeight = relativeHeight.HasValue ? (options.HasFlag(AbsoluteLayoutFlags.HeightProportional) ? Constraint.RelativeToParent(parent => parent.Height * relativeHeight.Value) : Constraint.Constant(relativeHeight.Value)) : null;
      list.Add(value, absX, absY, absWidth, absHeight);
    }
  }
}
