namespace App.Domain
{
    /// <summary>
    /// Result codes of the order API; on the wire RESULT_MSG is the member name with '_' read as
    /// a space. SUCCESS, 전문_정상 and 처리결과_정상 are one value.
    /// </summary>
    public enum EOKDcResultCode
    {
        SUCCESS = 0,
        전문_정상 = SUCCESS,
        처리결과_정상 = SUCCESS,
        주문_접수_실패,
        존재하지_않는_테이블,
        사용중인_테이블,
        제휴사_주문_번호_중복,
        중복_주문,
        이미_주문이_된_테이블,
        주문_번호_오류,
        존재하지_않는_상품,
        품절_상품,
        사이드메뉴_구성_오류,
        반품_불가,
        기_반품_완료건,
        반품_처리_실패,
        전문_필수값_없음,
        JSON_파싱_에러,
        Unknown_Error,
        해당_매장은_제휴계약상_허용된_매장이_아닙니다,
        데이터_조회_오류,
        요청할_수_없는_마스터_정보,
        요청한_페이지에_데이터가_없음,
        알_수_없는_커맨드,
        키_값이_다름,
        포스_마감_상태,
        테이블_정리가_불가능한_상태,
    }

    /// <summary>
    /// Keys of the database handler map; its one key names the FirebirdSchemaInstaller.
    /// </summary>
    public enum ReceiptPrinterKind
    {
        Database,
    }

    public enum ClientKind
    {
        TableQr = 0,
        RestApi,
    }

    public enum SubscriberKind
    {
        TableQr,
        Log,
    }

    public enum BroadcastKind
    {
    }
}
