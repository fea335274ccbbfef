/// <summary>
/// Sizes and child names of the rows of the weapon lists (ScrollControllerEW/FW); the names are
/// those the row prefabs of the other lists use.
/// </summary>
public static class PanelParts
{
	//武器画像の大きさ
	public const float EW_OP_IMAGE_H = 25f;
	public const float EW_OP_IMAGE_W = 50f;
	public const float FW_OP_IMAGE_H = 25f;
	public const float FW_OP_IMAGE_W = 50f;

	//行の子オブジェクト名
	public const string Name_EW_OP_IMAGE1 = "Image1";
	public const string Name_EW_OP_TEXT1 = "Text1";
	public const string Name_EW_OP_TEXT2 = "Text2";
	public const string Name_EW_OP_TEXT3 = "Text3";
	public const string Name_EW_OP_TEXT4 = "Text4";
	public const string Name_EW_OP_TEXT5 = "Text5";
	public const string Name_EW_OP_TEXT6 = "Text6";
	public const string Name_EW_OP_TEXT7 = "Text7";
	public const string Name_EW_OP_TEXT8 = "Text8";
	public const string Name_EW_OP_SELECT = "Button";
	public const string Name_EW_OP_SELECT_KEY = "Key";
}
