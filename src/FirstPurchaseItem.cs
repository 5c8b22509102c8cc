/*
 * Holds a single public flag, isOutletPanel, and no behaviour.
 */
using UnityEngine;

public class FirstPurchaseItem : MonoBehaviour
{
    public bool isOutletPanel;
}
