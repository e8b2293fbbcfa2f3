/// <summary>
/// Three kinds numbered from Easy at 0, so Norm is 1 and Hard is 2.
/// </summary>
public enum DifKinds
{
	Easy = 0,
	Norm,
	Hard
}
