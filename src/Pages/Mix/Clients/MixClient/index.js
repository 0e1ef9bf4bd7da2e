$(function () {
	var createModal = new abp.ModalManager(abp.appPath + 'Mix/Clients/MixClient/CreateModal');
	var editModal = new abp.ModalManager(abp.appPath + 'Mix/Clients/MixClient/EditModal');
	var load = () => $.get(abp.appPath + 'api/mix/mix-client', clients => $('#MixClientTable').empty().append(clients.map(client => $('<tr>').append(
		$('<td>').append($('<a href="#">').text(client.name || '-').click(() => { editModal.open({ id: client.id }); return false; })),
		$('<td>').text(client.deviceNo),
		$('<td>').text(client.remark)))));
	createModal.onResult(load);
	editModal.onResult(load);
	$('#NewMixClientButton').click(() => createModal.open());
	load();
});
