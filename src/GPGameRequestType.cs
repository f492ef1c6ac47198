/// <summary>
/// Two request kinds, gift 1 and wish 2, so 0 has no name.
/// </summary>
public enum GPGameRequestType {
	TYPE_GIFT = 1,
	TYPE_WISH = 2
} 
