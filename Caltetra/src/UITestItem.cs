/*
 * UIItem with no behaviour of its own beyond the base class.
 */
using UnityEngine;
public class UITestItem : UIItem
{

}
