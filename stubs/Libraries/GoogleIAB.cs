// Replaces Prime31's GoogleIAB billing plug-in (billing, plain stand-in): it always answers
// unpaid and grants nothing.
using UnityEngine;

public static class GoogleIAB
{
    public static void purchaseProduct(string sku)
    {
        Debug.Log("GoogleIAB: purchase of " + sku + " was not paid");
    }
}
