/*
 * Shows a shield prefab parented to the unit and, for AI_Mouse units or role value 0, sets the
 * unit's HideComponent isGuard flag while active. RemoveEffect clears that flag, destroys the
 * shield object and then the component itself.
 */
using UnityEngine;

public class BuffGuard : BuffBase 
{
    private GameObject _guard;
    public override void CreateEffect()
    {
        completeload("Objects/SkillItemBuffGuard");

        _pu = GetComponent<PlayerUnit>();
        if(_pu != null)
        {
            // Other roles get only the visual; the flag is left untouched on both add and remove.
            if (_pu.Role == RolePlay.AI_Mouse || _pu.Role == (RolePlay)0)
            {
                Debug.Log("开始护盾");
                _pu.GetUnitComponent<HideComponent>().isGuard = true;
            }
        }
            
    }
    private void completeload(string str)
    {
        GameObject temp = GameObject.Instantiate(Resources.Load(str) as GameObject);

        _guard = temp;
        _guard.transform.SetParent(transform, false);
        _guard.transform.localPosition = new Vector3(0, 0.19f, 0);
    }
    private PlayerUnit _pu;
    public override void RemoveEffect()
    {
        if (_pu != null)
        {
            if (_pu.Role == RolePlay.AI_Mouse||_pu.Role == (RolePlay)0)
            {
                Debug.Log("结束护盾");
                _pu.GetUnitComponent<HideComponent>().isGuard = false;
            }
        }
            

        Destroy(_guard);
        Destroy(this);
    }
}
