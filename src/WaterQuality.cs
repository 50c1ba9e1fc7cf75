/// <summary>
/// Three water rendering quality levels, ordered so a higher value means higher quality.
/// </summary>
public enum WaterQuality {
	High = 2,
	Medium = 1,
	Low = 0,
}
