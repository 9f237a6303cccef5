/// <summary>
/// Exposes horizontal and vertical axis values as read-only floats.
/// </summary>
public interface IW2AxisInput
{
	float horizontalAxis { get; }
	
	float verticalAxis { get; }
}
