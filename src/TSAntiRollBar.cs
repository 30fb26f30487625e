/*
 * Each physics step, pushes two wheels apart by equal and opposite forces taken from their
 * compression difference.
 */
using UnityEngine;

/// <summary>
/// Anti roll bar between specified wheels
/// </summary>
public class TSAntiRollBar : MonoBehaviour
{
    public TSSimpleCar_Wheel wheel1;
    public TSSimpleCar_Wheel wheel2;
    public float coefficient = 6000;

    private void FixedUpdate()
    {
        // For example, 0.3 minus 0.1 gives 1200.
        var force = (wheel1.compression - wheel2.compression) * coefficient;
        wheel1.AntiRollBarForce = force;
        wheel2.AntiRollBarForce = -force;
    }
}
