// Stand-in for the car-controller asset's settings object, which is not part of this code: one
// instance, holding the two steering choices that GameHandler sets.
public class RCC_Settings
{
    public static RCC_Settings instance { get; } = new RCC_Settings();

    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;
}
