/// <summary>
/// A static table of the fifteen brands. Each BRAND_ constant equals the position of its entry in
/// datas, so datas[BRAND_FERRARI] is the Ferrari record. _ID_MAX equals the entry count, so it
/// works as an exclusive loop bound. GIDs run from 35001 to 35015 and name string ids from 409 to
/// 423 in the same order, so for any entry the GID is 35001 plus its id and the string id is 409
/// plus its id. Keep these in step when adding a brand.
/// </summary>
public class BrandInfoData
{
	public const int BRAND_CHVL			= 0 ;
	public const int BRAND_TESLA		= 1 ;
	public const int BRAND_PSCH			= 2 ;
	public const int BRAND_AUDI			= 3 ;
	public const int BRAND_MSRT			= 4 ;
	public const int BRAND_ASTN			= 5 ;
	public const int BRAND_LAMBO		= 6 ;
	public const int BRAND_BENZ			= 7 ;
	public const int BRAND_MCLAREN		= 8 ;
	public const int BRAND_FERRARI		= 9 ;
	public const int BRAND_PAGANI		= 10;
	public const int BRAND_KONEI		= 11;
	public const int BRAND_BUGATTI		= 12;
	public const int BRAND_LYKAN		= 13;
	public const int BRAND_SHELBY		= 14;
	public const int _ID_MAX			= 15;

	static public readonly BrandInfo [] datas = {	
													new BrandInfo(	BRAND_CHVL,				35001,			409		),
													new BrandInfo(	BRAND_TESLA,			35002,			410		),
													new BrandInfo(	BRAND_PSCH,				35003,			411		),
													new BrandInfo(	BRAND_AUDI,				35004,			412		),
													new BrandInfo(	BRAND_MSRT,				35005,			413		),
													new BrandInfo(	BRAND_ASTN,				35006,			414		),
													new BrandInfo(	BRAND_LAMBO,			35007,			415		),
													new BrandInfo(	BRAND_BENZ,				35008,			416		),
													new BrandInfo(	BRAND_MCLAREN,			35009,			417		),
													new BrandInfo(	BRAND_FERRARI,			35010,			418		),
													new BrandInfo(	BRAND_PAGANI,			35011,			419		),
													new BrandInfo(	BRAND_KONEI,			35012,			420		),
													new BrandInfo(	BRAND_BUGATTI,			35013,			421		),
													new BrandInfo(	BRAND_LYKAN,			35014,			422		),
													new BrandInfo(	BRAND_SHELBY,			35015,			423		)															
	
												};
}
