// The ad manager of the iOS build: UnionAdMgr's surface and code (its handler types, queue and UpdateCheck
// are inherited), with its own shared instance.
public class UnionAdMgr_IOS : UnionAdMgr
{
	static UnionAdMgr_IOS instance;

	public static new UnionAdMgr_IOS Instance()
	{
		if (instance == null)
		{
			instance = new UnionAdMgr_IOS();
		}
		return instance;
	}
}
