$(function () {
	var detailModal = new abp.ModalManager(abp.appPath + 'Mix/Records/MixRecord/DetailModal');
	$('[data-id]').click(function () {
		detailModal.open({ id: $(this).data('id') });
	});
});
