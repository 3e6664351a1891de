using UnityEngine;

/// <summary>
/// Sets up AI children for a model, creating the selector and distance objects when the enemy has
/// none.
/// </summary>
public class aiModelInfo : modelInfo
{
    public iSelectAiState iSelectAiState;
    public selectAiTargetDistance selectAiTargetDistance;
    public attackCollision attackCollision;
    public mesenManager mesenManager;

    private iSelectAiState iSelectAiState1;
    private selectAiTargetDistance selectAiTargetDistance1;
    private IAiChara iAiChara;
    public float rotateSpeed = 10;

    public override void setInfo(modelManager modelManager)
    {
        base.setInfo(modelManager);

        iAiChara = modelManager.iChara as IAiChara;

        // The selector and the distance object are made once, together, and sit on the AI object
        // itself, so distances and angles are measured from the enemy; a character set up again
        // keeps the ones it has. The search hands its target's distance band to the same object.
        if (iAiChara.IAi.enemyAiBase.iSelectAiState == null)
        {
            iSelectAiState1 = Instantiate(iSelectAiState, Vector3.zero, Quaternion.identity);
            selectAiTargetDistance1 = Instantiate(selectAiTargetDistance, Vector3.zero, Quaternion.identity);
            iAiChara.IAi.enemyAiBase.iSelectAiState = iSelectAiState1;
            iAiChara.IAi.enemyAiBase.selectAiTargetDistance = selectAiTargetDistance1;
            iSelectAiState1.transform.SetParent(iAiChara.IAi.enemyAiBase.transform);
            iSelectAiState1.transform.localPosition = Vector3.zero;
            iSelectAiState1.transform.localRotation = Quaternion.identity;
            selectAiTargetDistance1.transform.SetParent(iAiChara.IAi.enemyAiBase.transform);
            selectAiTargetDistance1.transform.localPosition = Vector3.zero;
            selectAiTargetDistance1.transform.localRotation = Quaternion.identity;
            iAiChara.IAi.enemyAiBase.searchManager.selectAiTargetDistance = selectAiTargetDistance1;
        }

        // setInfo depends on the new selector and distance objects already being assigned above.
        iAiChara.IAi.enemyAiBase.iSelectAiState.selectAiStateBase.setInfo(modelManager.iChara.gameObject);

        if (mesenManager)
        {
            mesenManager.setIni(iAiChara);
        }

        // The rotation speed is applied for every AI model, even without a mesenManager.
        iAiChara.iCharaControl.setRotateSpeed(rotateSpeed);
    }
}
