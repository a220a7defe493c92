/*
 * Holds demo-mode settings that the inspector sets on a scene instance and Awake copies into
 * static fields, so any code can query them through the static methods without a reference. Update
 * toggles three runtime flags on key presses. Every query except DemoModeActivated returns false
 * unless demo mode was on at Awake. ShouldSimulateInput turns a mean interval into a per-frame
 * random chance, and fires only while the game controller reports the animation state.
 */
using UnityEngine;

public class DemoMode : MonoBehaviour {

    [SerializeField] private KeyCode inputForSimulatedInput; 
    [SerializeField] private KeyCode inputForDeathAllowed;
    [SerializeField] private KeyCode inputForForceCircleStay;
    [SerializeField] private float secondsBetweenSimulatedInputs = 2;
    [SerializeField] private bool demoModeActive;
    [SerializeField] private bool useTouchButtonWidthForKeyboardInputBorder;
    [SerializeField] private bool hideQuitButton;

    /// <summary>
    /// These two start with values so the static queries work before any Awake has run; the other
    /// statics default to false or KeyCode.None.
    /// </summary>
    private static KeyCode inputForSimulatedInputStatic = KeyCode.I;
    private static float secondsBetweenSimulatedInputsStatic = 2;

    /// <summary>
    /// Both start true, so dying is blocked and inputs are simulated until the matching key is
    /// pressed.
    /// </summary>
    private static bool blockDying = true;
    private static bool simulateInputs = true;
    private static bool demoModeActiveStatic;
    private static KeyCode inputForDeathAllowedStatic;
    private static bool forceCircleStay;
    private static bool useTouchButtonWidthForKeyboardInputBorderStatic;
    private static bool hideQuitButtonStatic;

    void Awake() {
        //getting static variables set
        demoModeActiveStatic = demoModeActive;
        inputForSimulatedInputStatic = inputForSimulatedInput;
        secondsBetweenSimulatedInputsStatic = secondsBetweenSimulatedInputs;
        inputForDeathAllowedStatic = inputForDeathAllowed;
        useTouchButtonWidthForKeyboardInputBorderStatic = useTouchButtonWidthForKeyboardInputBorder;
        hideQuitButtonStatic = hideQuitButton;
    }

    void Update() {
        
        if(Input.GetKeyDown(inputForDeathAllowedStatic)) {
            blockDying = !blockDying;
        }
        if(Input.GetKeyDown(inputForSimulatedInputStatic)) {
            simulateInputs = !simulateInputs;
        }

        // Reads the serialized field directly, because Awake does not copy this key into a static.
        if(Input.GetKeyDown(inputForForceCircleStay)) {
            forceCircleStay = !forceCircleStay;
        }
    }


    public static bool ShouldSimulateInput() {
        if(InputSimulationEnabled()) {
            // Frame time over the mean interval gives the chance per frame: at 0.02 s per frame
            // and 2 s it is 0.01, about one simulated input every 2 seconds; a zero interval makes
            // the quotient infinite, so it fires every frame.
            float possibility = Time.deltaTime / secondsBetweenSimulatedInputsStatic;
            float random = Random.Range(0, 1f);

            return possibility >= random;
        }
        return false;
    }

    public static bool InputSimulationEnabled() {
        return demoModeActiveStatic && UniversalGameController.Instance != null && UniversalGameController.Instance.gamestate == GameStates.animation && simulateInputs;
    }

    public static bool DyingIsBlocked() {
        return demoModeActiveStatic && blockDying;
    }

    public static bool ForceCircleStay() {
        return demoModeActiveStatic && forceCircleStay;
    }

    public static bool DemoModeActivated() {
        return demoModeActiveStatic;
    }

    public static bool UseTouchButtonWidthForKeyboardInputBorder() {
        return demoModeActiveStatic && useTouchButtonWidthForKeyboardInputBorderStatic;
    }

    public static bool HideQuitButton() {
        return demoModeActiveStatic && hideQuitButtonStatic;
    }
}
