public abstract class AbstractRequest
{
	public abstract string url { get; }
}
