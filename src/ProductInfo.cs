/// <summary>
/// Holds one product's identifier, price word, numeric price, currency code, title and description;
/// all six are set once by the constructor in parameter order and exposed only through getters,
/// with no setters.
/// </summary>
public class ProductInfo
{
    private string productId;
	private string priceWord;
	private double priceAmount;
	private string priceCurrencyCode;
	private string title;
	private string description;

    public string ProductId { get => productId; }

	public string PriceWord { get => priceWord; }

	public double PriceAmount { get => priceAmount; }

	public string PriceCurrencyCode { get => priceCurrencyCode; }

	public string Title { get => title; }

	public string Description { get => description; }

	public ProductInfo(string pid, string pWord, double pAmount, string pCurCode, string name, string desc)
	{
		productId = pid;
		priceWord = pWord;
		priceAmount = pAmount;
		priceCurrencyCode = pCurCode;
		title = name;
		description = desc;
	}
}
