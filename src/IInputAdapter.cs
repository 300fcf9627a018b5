using UnityEngine;

/// <summary>
/// Defines the contract for using any input system with the GUI
/// </summary>
public interface IInputAdapter
{
    /// <summary>
    /// These members let the GUI read keys, axes and the mouse through any input system, not only
    /// UnityEngine.Input.
    /// </summary>
    bool GetKeyDown(KeyCode key);
    bool GetKeyUp(KeyCode key);
    float GetAxis(string axisName);
    Vector2 GetMousePosition();
    bool GetMouseButton(int button);
    bool GetMouseButtonDown(int button);
    bool GetMouseButtonUp(int button);
}
