/// <summary>
/// Resource widget contract to register, unregister, refresh, animate and report its type.
/// </summary>
public interface IResourcesListener
{
	void RemoveResourceListener();
	void AddResourceListener();
	void UpdateResources();
	void AnimateListener();
	ResourceType GetResourceType();
}
