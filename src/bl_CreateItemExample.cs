/*
 * Adds an item to the active minimap at this object's position when Fire1 is pressed, and plays
 * the minimap's hit effect when H is pressed.
 */
using UnityEngine;

public class bl_CreateItemExample : MonoBehaviour
{
    private bl_MMExampleManager exampler;
    private bl_MiniMap MiniMap;

    void Start()
    {
        // Needs a bl_MMExampleManager on this same GameObject.
        exampler = this.GetComponent<bl_MMExampleManager>();
        MiniMap = exampler.GetActiveMiniMap;
    }

    private void Update()
    {
        // Input is ignored while no active minimap is set.
        if (MiniMap == null)
            return;

        if (Input.GetButtonDown("Fire1"))
            CreateItem();

        if (Input.GetKeyDown(KeyCode.H))
            MiniMap.DoHitEffect();
    }

    void CreateItem()
    {
        // The new item goes on the active minimap where this object stands.
        MiniMap.CreateItem(transform.position);
    }
}
