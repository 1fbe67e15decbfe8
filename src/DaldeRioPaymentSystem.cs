/// <summary>
/// Payment system choices; Paypal is listed first and is the zero value.
/// </summary>
public enum DaldeRioPaymentSystem
{
	Paypal,
	Xsolla,
}
