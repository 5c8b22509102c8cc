/*
 * Replaces the wheel model under this transform to match a wheel item. UpdateWheel stores the data
 * and, unless the current child already carries that resource name, loads the prefab from
 * Resources/Wheel and swaps instances. Context menu entries run the same steps in the editor.
 */
using UnityEngine;
using GameDataEditor;

public class PartyBusWheelChanger : MonoBehaviour
{
    public GDEItemData wheelData;
    public string ResourceName
    {
        get
        {
            return wheelData.resouce;
        }
    }

    public GameObject currentWheel;

    public GameObject wheelPrefab;

    public void UpdateWheel(GDEItemData data)
    {
        wheelData = data;
        // Instances are renamed to their prefab name, so an unchanged wheel is detected by name
        // and not rebuilt.
        if (currentWheel != null && currentWheel.name == ResourceName)
        {
            return;
        }
        UpdateWheelItem();
    }

    [ContextMenu("UpdateWheelItem")]
    public void UpdateWheelItem()
    {
        wheelPrefab = Resources.Load<GameObject>("Wheel/" + ResourceName);
        if (wheelPrefab != null)
        {
            // The old wheel is removed only after the new prefab loads, so a bad name keeps the
            // current model.
            DestroyOldWheel();
            currentWheel = (GameObject)Instantiate(wheelPrefab, transform.position, transform.rotation);
            currentWheel.transform.parent = transform;
            currentWheel.transform.localScale = wheelPrefab.transform.localScale;
            currentWheel.name = wheelPrefab.name;
        }
        else
        {
            Debug.Log("Can not fint target wheel :" + ResourceName);
        }
    }

    [ContextMenu("DestroyOldWheelItem")]
    private void DestroyOldWheel()
    {
        if (currentWheel == null)
        {
            // Without a tracked wheel, every child is destroyed, walking backwards so removals
            // don't shift later indices.
            for (int i = transform.childCount - 1; i >= 0; i--)
            {
                DestroyWheel(transform.GetChild(i).gameObject);
            }
        }
        else
        {
            DestroyWheel(currentWheel);
        }
    }

    void DestroyWheel(GameObject wheel)
    {
        // Destroy cannot be used outside play mode, so editor calls fall back to DestroyImmediate.
        if (Application.isPlaying)
        {
            Destroy(wheel);
        }
        else
        {
            DestroyImmediate(wheel);
        }
    }
}
