/// <summary>
/// True when a payment starts, false when its answer comes.
/// </summary>
public delegate void OnPayEvent (bool isPaying);
