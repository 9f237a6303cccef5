//// 语言枚举
public enum eLanguage
{
    Chinese_Simple,         //中文简体
    Chinese_Trandition,     //中文繁体
    English,                //English 
    Japanese,               //日本語
    Korean,                 //한국어
}
