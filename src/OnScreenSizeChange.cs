/// <summary>
/// Parameterless delegate type for screen size change notifications.
/// </summary>
public delegate void OnScreenSizeChange();
