// The UI texture, clipped outside _CullRect (x min, x max, y min, y max in pixels of a _OriWigth by _OriHigh image).
Shader "UI/CullRect"
{
    Properties
    {
        [PerRendererData] _MainTex ("Texture", 2D) = "white" {}
        _CullRect ("Cull Rect (x min, x max, y min, y max)", Vector) = (0, 0, 0, 0)
        _OriWigth ("Image Width", Float) = 1
        _OriHigh ("Image Height", Float) = 1
    }
    SubShader
    {
        Tags { "Queue"="Transparent" "RenderType"="Transparent" "IgnoreProjector"="True" }
        Cull Off ZWrite Off ZTest [unity_GUIZTestMode]
        Blend SrcAlpha OneMinusSrcAlpha

        Pass
        {
            CGPROGRAM
            #pragma vertex vert
            #pragma fragment frag
            #include "UnityCG.cginc"

            struct appdata { float4 vertex : POSITION; float4 color : COLOR; float2 uv : TEXCOORD0; };
            struct v2f { float4 pos : SV_POSITION; fixed4 color : COLOR; float2 uv : TEXCOORD0; };

            sampler2D _MainTex;
            float4 _CullRect;
            float _OriWigth;
            float _OriHigh;

            v2f vert (appdata v)
            {
                v2f o;
                o.pos = UnityObjectToClipPos(v.vertex);
                o.color = v.color;
                o.uv = v.uv;
                return o;
            }

            fixed4 frag (v2f i) : SV_Target
            {
                float2 p = i.uv * float2(_OriWigth, _OriHigh);
                clip(min(p.x - _CullRect.x, _CullRect.y - p.x));
                clip(min(p.y - _CullRect.z, _CullRect.w - p.y));
                return tex2D(_MainTex, i.uv) * i.color;
            }
            ENDCG
        }
    }
}
