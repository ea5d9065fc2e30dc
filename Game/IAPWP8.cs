/*
 * Subclass of IAPItem with an empty body, so all its members come from IAPItem.
 */
using UnityEngine;
public class IAPWP8 : IAPItem
{

}
