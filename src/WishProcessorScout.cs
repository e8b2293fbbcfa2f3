/// <summary>
/// Wish processor subclass that adds nothing beyond the base troll holder.
/// </summary>
public class WishProcessorScout : IWishProcessor
{
}
