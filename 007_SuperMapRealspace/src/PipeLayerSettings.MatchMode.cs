namespace SuperMap.Realspace
{
   using SuperMap.Data;
   using Module1 = global::Module1;

   public partial class PipeLayerSettings
   {
      /// <summary>
      /// 模型符号与管线的匹配方式。With a layer bound, the layer's native value is used.
      /// </summary>
      public unsafe ModelSymbolMatchMode MatchSymMatchMode
      {
         get
         {
            // Once a layer is bound, the native layer is both read and written, and
            // m_modelSymMatchMode is neither read nor updated.
            if (m_layer3D != null)
            {
               return SpaceConvertor.ToRealspaceModelSymMatchMode(Module1.GetModelSymMatchMode(m_layer3D.ugcHandle));
            }
            return m_modelSymMatchMode;
         }
         set
         {
            if (m_layer3D != null)
            {
               // The value is converted to the engine's enum on the way in, and converted back in
               // the getter.
               Module1.SetModelSymMatchMode(m_layer3D.ugcHandle, SpaceConvertor.ToUGModelSymMatchMode(value));
            }
            else
            {
               m_modelSymMatchMode = value;
            }
         }
      }
   }
}
