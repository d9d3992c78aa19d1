/// <summary>
/// State shared by every scene; static fields keep their values across LoadLevel.
/// </summary>
public class ApplicationModel
{
	public static int menu_level;
	public static int free_or_not;
	public static bool menu_3;
	public static bool load;
	public static bool isInit;
	public static bool show_wheel;
	public static bool create_new_car;
	public static bool driver_start;
}
