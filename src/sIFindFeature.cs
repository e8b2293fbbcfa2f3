/*
 * Empty base class, so each feature's data can be passed as sIFindFeature.
 */
using UnityEngine;

public class sIFindFeature
{ 
    
}
