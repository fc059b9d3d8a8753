/*
 * Keeps a UI panel's interactivity in step with its Animator. IsOpen reads and writes the
 * Animator's "IsOpen" bool. Each frame the panel accepts input only while layer 0 is in one of the
 * listed open states, so closed or transitioning panels ignore clicks.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
    private Animator _animator;
    private CanvasGroup _CanvasGroup;

    public bool IsOpen
    {
        get { return _animator.GetBool("IsOpen"); }
        set { _animator.SetBool("IsOpen", value); }
    }

    public void Awake()
    {
        _animator = GetComponent<Animator>();
        _CanvasGroup = GetComponent<CanvasGroup>();

        RectTransform rectTransform = GetComponent<RectTransform>();
        // With zero offsets the rect's edges sit on its anchors, so the panel fills the area its
        // anchors span.
        rectTransform.offsetMax = rectTransform.offsetMin = new Vector2(0, 0);
    }

    public void Update()
    {
        if (_animator.GetCurrentAnimatorStateInfo(0).IsName("MainMenuOpen") || _animator.GetCurrentAnimatorStateInfo(0).IsName("BolumlerMenuOpen") || _animator.GetCurrentAnimatorStateInfo(0).IsName("StoryAboutUsOpen") || _animator.GetCurrentAnimatorStateInfo(0).IsName("ExitMenuOpen") || _animator.GetCurrentAnimatorStateInfo(0).IsName("GenelLevellarOpen"))
        {
            _CanvasGroup.blocksRaycasts = _CanvasGroup.interactable = true;
        }
        else
        {
            _CanvasGroup.blocksRaycasts = _CanvasGroup.interactable = false;
        }
    }
}
