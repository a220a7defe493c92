/*
 * Gives lazy, shared access to the object pools for ink droplets and blasts, two avatar managers
 * and a single touch input border. Each getter builds its manager on the first call from the
 * matching public prefab field, which must be assigned before then. On later calls a getter
 * reloads its manager when the manager's PixelsPerWorldUnit no longer matches GlobalData's. When a
 * pool grows, its manager reports back through prefabManagerHasProducedMoreObjects, which raises
 * the stored counts and notifies the avatar managers about new droplets.
 */
using UnityEngine;

public class GlobalPrefabManager
{
    public static GameObject InkDroppletPrefab;
    public static GameObject BlastPrefab;
    public static GameObject playerAvatarPrefab;
    public static GameObject touchInputBorderPrefab;

    /// <summary>
    /// Each pool has an initial count, a step added each time it grows, and a running total; for
    /// droplets the total goes from 125 to 126 after one growth.
    /// </summary>
    static int initialNumberOfInkDropplets = 125;
    static int numberOfAditionalInkDropplets = 1;
    static int currentNumberOfDropplets = initialNumberOfInkDropplets;
    public static int CurrentNumberOfDropplets
    {
        get { return currentNumberOfDropplets; }
    }
    static int initialNumberOfBlasts = 20;
    static int numberOfAditionalBlasts = 1;
    static int currentNumberOfBlasts = initialNumberOfBlasts;
    static TouchInputBorder touchInputBorder = null;

    /// <summary>
    /// Null until the matching getter first runs; nothing here resets them, so each is built once.
    /// </summary>
    static PrefabManager<InkDroppletScript> inkDroppletManager = null;
    static PrefabManager<BlastScript> blastManager = null;
    static PlayerAvatarManager playerAvatarManager = null;
    static PlayerAvatarManager evilPlayerAvatarManager = null;

    public static PrefabManager<InkDroppletScript> getInkDroppletManager()
    {
        if (inkDroppletManager == null)
        {
            inkDroppletManager = new PrefabManager<InkDroppletScript>(InkDroppletPrefab, currentNumberOfDropplets,
                numberOfAditionalInkDropplets, "inkDropplets");
            inkDroppletManager.initializeObjects();
        }
        else
        {
            // A changed pixels-per-world-unit value makes the existing pool re-run its
            // initialization instead of building a new manager.
            if (inkDroppletManager.PixelsPerWorldUnit != GlobalData.getPixelPerWorldUnit())
            {
                inkDroppletManager.initializeObjects();
            }
        }
        return inkDroppletManager;
    }

    public static PrefabManager<BlastScript> getBlastManager()
    {
        if (blastManager == null)
        {
            blastManager = new PrefabManager<BlastScript>(BlastPrefab, currentNumberOfBlasts,
                numberOfAditionalBlasts, "blasts");
            blastManager.initializeObjects();
        }
        else
        {
            if (blastManager.PixelsPerWorldUnit != GlobalData.getPixelPerWorldUnit())
            {
                blastManager.initializeObjects();
            }
        }
        return blastManager;
    }

    public static PlayerAvatarManager getPlayerAvatarManager()
    {
        if (playerAvatarManager == null)
        {
            playerAvatarManager = new PlayerAvatarManager(playerAvatarPrefab, false);
            playerAvatarManager.loadAvatars();
        }
        else
        {
            if (playerAvatarManager.PixelsPerWorldUnit != GlobalData.getPixelPerWorldUnit())
            {
                playerAvatarManager.loadAvatars();
            }
        }
        return playerAvatarManager;
    }

    public static PlayerAvatarManager getEvilPlayerAvatarManager()
    {
        if (evilPlayerAvatarManager == null)
        {
            // Built like the player avatar manager but with the flag set to true, and kept as a
            // separate instance.
            evilPlayerAvatarManager = new PlayerAvatarManager(playerAvatarPrefab, true);
            evilPlayerAvatarManager.loadAvatars();
        }
        else
        {
            if (evilPlayerAvatarManager.PixelsPerWorldUnit != GlobalData.getPixelPerWorldUnit())
            {
                evilPlayerAvatarManager.loadAvatars();
            }
        }
        return evilPlayerAvatarManager;
    }

    public static TouchInputBorder getTouchInputBorder()
    {
        // Instantiated from the prefab only when no instance is stored, so repeated calls return
        // the same component.
        if (touchInputBorder == null)
        {
            GameObject touchBorderObject = (GameObject)GameObject.Instantiate(touchInputBorderPrefab);
            touchInputBorder = touchBorderObject.GetComponent<TouchInputBorder>();
        }

        return touchInputBorder;
    }

    public static void deactivateAllGameObjects()
    {
        // Skips managers that were never created and leaves the touch input border as it is.
        if (inkDroppletManager != null)
        {
            inkDroppletManager.deactivateAllObjects();
        }
        if (blastManager != null)
        {
            blastManager.deactivateAllObjects();
        }
        if (playerAvatarManager != null)
        {
            playerAvatarManager.deactivateAllAvatars();
        }
        if (evilPlayerAvatarManager != null)
        {
            evilPlayerAvatarManager.deactivateAllAvatars();
        }
    }

    internal static void prefabManagerHasProducedMoreObjects<ScriptType>(PrefabManager<ScriptType> manager) where ScriptType : ObjectTopLevelScript
    {
        // Compares against the stored managers with Equals; a manager that matches neither leaves
        // the counts unchanged.
        if (manager.Equals(inkDroppletManager))
        {
            currentNumberOfDropplets += numberOfAditionalInkDropplets;
            if (playerAvatarManager != null)
            {
                // Runs after the count is raised, so CurrentNumberOfDropplets already includes the
                // new droplet when the avatar managers are notified.
                playerAvatarManager.notifyOfMoreInkDroppletsProduced();
            }
            if (evilPlayerAvatarManager != null)
            {
                evilPlayerAvatarManager.notifyOfMoreInkDroppletsProduced();
            }
        }
        else if (manager.Equals(blastManager))
        {
            currentNumberOfBlasts += numberOfAditionalBlasts;
        }
    }
}
