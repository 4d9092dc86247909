// Replacement for LeanTween's LeanTweenType: the eases the game asks for, and the plain one.
public enum LeanTweenType
{
	linear = 0,
	easeOutQuad = 1,
	easeInCirc = 2,
}
