/// <summary>
/// Four sizes, each tagged with a StringValue that matches its own lowercase name.
/// </summary>
public enum FacebookProfileImageSize {
	[StringValue("large")]			large,
	[StringValue("normal")]			normal,
	[StringValue("small")]			small,
	[StringValue("square")]			square
}
