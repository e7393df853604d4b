using UnityEngine;

//ScaleBtnEffect under the name the scripts add
public class ButtonEffect : ScaleBtnEffect {
}
