// Stand-in for the car controller's settings asset (outside code): the one shared instance and
// the two steering flags that the level sets.
public class RCC_Settings
{
    public static RCC_Settings Instance { get; } = new RCC_Settings();

    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;
}
