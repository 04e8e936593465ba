namespace DrabeTro.CustomViews
{
  using Xamarin.Forms;

  static class RelativeLayoutExtensions
  {
    public static void AddRelativeToParent<T>(this RelativeLayout.IRelativeList<T> list, T value, double? x, double? y, double? width, double? height, AbsoluteLayoutFlags options = AbsoluteLayoutFlags.All) where T : View
    {
      // Each value is a fraction of the parent's size when its proportional flag is set, otherwise
      // a fixed amount; a null value passes a null constraint. With the default All, x = 0.5 in a
      // 300-wide parent gives 150.
      var absX = x.HasValue ? (options.HasFlag(AbsoluteLayoutFlags.XProportional) ? Constraint.RelativeToParent(parent => parent.Width * x.Value) : Constraint.Constant(x.Value)) : null;
      var absY = y.HasValue ? (options.HasFlag(AbsoluteLayoutFlags.YProportional) ? Constraint.RelativeToParent(parent => parent.Height * y.Value) : Constraint.Constant(y.Value)) : null;
      var absWidth = width.HasValue ? (options.HasFlag(AbsoluteLayoutFlags.WidthProportional) ? Constraint.RelativeToParent(parent => parent.Width * width.Value) : Constraint.Constant(width.Value)) : null;
      var absHeight = height.HasValue ? (options.HasFlag(AbsoluteLayoutFlags.HeightProportional) ? Constraint.RelativeToParent(parent => parent.Height * height.Value) : Constraint.Constant(height.Value)) : null;
      list.Add(value, absX, absY, absWidth, absHeight);
    }
  }
}
